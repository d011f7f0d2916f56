using System;

namespace Quatevia.PIVOINE.COMMON
{
    /// <summary>
    /// Exception de PIVOINE portant l'étape du traitement en cause.
    /// </summary>
    public class PivoineException : Exception
    {
        public PivoineException(string message, Exception inner, string source)
            : base(message, inner)
        {
            // Source holds the processing step, either a method name or a label such as "Création
            // du fichier RPSA". This lets the failing step be read without the stack trace.
            this.Source = source;
        }
    }
}
