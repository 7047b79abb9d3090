namespace Turtle
{
    /// <summary>
    /// Určuje typ tokenu.
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// String is a run of lowercase letters and Number a decimal integer with an optional
        /// leading minus.
        /// </summary>
        String,
        Number,
        LeftBracket,
        RightBracket,
    }


    /// <summary>
    /// Obsahuje informace o tokenu.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Type}: {Text} {Value}")]
    public class Token
    {
        /// <summary>
        /// Typ tokenu.
        /// </summary>
        public TokenType Type { get; private set; }

        /// <summary>
        /// Text hodnoty tokenu.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Celočíselná hodnota tokenu.
        /// </summary>
        public int Value { get; private set; }


        /// <summary>
        /// Vytvoří nový token daného typu bez hodnoty.
        /// </summary>
        /// <param name="type">Typ tokenu.</param>
        public Token(TokenType type)
        {
            // Used for bracket tokens, which keep Text null and Value zero.
            Type = type;
        }

        /// <summary>
        /// Vytvoří nový token daného typu s textovou hodnotou.
        /// </summary>
        /// <param name="type">Typ tokenu.</param>
        /// <param name="text">Text hodnoty tokenu.</param>
        public Token(TokenType type, string text)
        {
            // Value stays zero for word tokens.
            Type = type;
            Text = text;
        }

        /// <summary>
        /// Vytvoří nový číselný token.
        /// </summary>
        /// <param name="type">Typ tokenu.</param>
        /// <param name="value">Hodnota tokenu.</param>
        public Token(TokenType type, int value)
        {
            // Text stays null for number tokens, so only Value carries meaning.
            Type = type;
            Value = value;
        }
    }
}
