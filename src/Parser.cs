using System;
using System.IO;
using System.Text;

namespace Turtle
{
    /// <summary>
    /// Třída pro analýzu a vydávání tokenů.
    /// </summary>
    class Parser : IDisposable
    {
        /// <summary>
        /// Cesta k souboru zdrojového kódu.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Stream pro čtení zdrojového kódu.
        /// </summary>
        public FileStream Stream { get; private set; }

        /// <summary>
        /// Otevře nový parser.
        /// </summary>
        /// <param name="path">Cesta k souboru zdrojového kódu.</param>
        public Parser(string path)
        {
            this.Path = path;
            // The file is opened here, so a missing or unreadable file throws before any token is
            // read.
            this.Stream = File.OpenRead(path);
        }

        /// <summary>
        /// Zavře a dealokuje parser.
        /// </summary>
        public void Dispose()
        {
            this.Stream.Close();
            this.Stream.Dispose();
        }

        /// <summary>
        /// Vytáhne další token z parseru.
        /// </summary>
        /// <returns>Další token nebo null, pokud došlo na konec kódu.</returns>
        public Token FetchToken()
        {
            int symbol;

            // Input is read one byte at a time. Every byte that starts no token is skipped,
            // including whitespace, capitals, commas and each byte of a non-ASCII character.
            while ((symbol = this.Stream.ReadByte()) != -1)
            {
                // Only lowercase a to z form words, so "Forward" yields the word "orward".
                if (symbol >= 'a' && symbol <= 'z')
                {
                    var text = new StringBuilder(Convert.ToString(Convert.ToChar(symbol)));

                    while ((symbol = this.Stream.ReadByte()) != -1)
                    {
                        if (symbol >= 'a' && symbol <= 'z')
                        {
                            text.Append(Convert.ToChar(symbol));
                        }
                        else break;
                    }

                    // The byte that ended the word belongs to the next token, so step back over
                    // it. At end of file no byte was consumed and there is nothing to undo.
                    if (symbol != -1)
                        this.Stream.Seek(-1, SeekOrigin.Current);

                    return new Token(TokenType.String, text.ToString());
                }

                // A minus is accepted only as the first character, so "5-3" gives 5 and then -3.
                // Convert.ToInt32 throws for a lone "-" or a value outside the int range, and that
                // exception leaves this method.
                if ((symbol >= '0' && symbol <= '9') || symbol == '-')
                {
                    StringBuilder number = new StringBuilder(Convert.ToString(Convert.ToChar(symbol)));

                    while ((symbol = this.Stream.ReadByte()) != -1)
                    {
                        if (symbol >= '0' && symbol <= '9')
                        {
                            number.Append(Convert.ToChar(symbol));
                        }
                        else break;
                    }

                    // As with words, hand the terminating byte back to the stream.
                    if (symbol != -1)
                        this.Stream.Seek(-1, SeekOrigin.Current);

                    return new Token(TokenType.Number, Convert.ToInt32(number.ToString()));
                }

                if (symbol == '(')
                {
                    return new Token(TokenType.LeftBracket);
                }

                if (symbol == ')')
                {
                    return new Token(TokenType.RightBracket);
                }
            }

            // Null marks end of file; Run stops on it.
            return null;
        }
    }
}
