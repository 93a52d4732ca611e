namespace CYDAREL.Basic.Helpers
{
    public abstract class CsvFileCommon
    {
        /// <summary>The index of the delimiter character.</summary>    
        private const int DelimiterIndex = 0;

        /// <summary>The index of the quote character.</summary>  
        private const int QuoteIndex = 1;

        /// <summary>The delimiter character, which by default is a comma.</summary>
        public char Delimiter
        {
            get { return SpecialChars[DelimiterIndex]; }
            set { SpecialChars[DelimiterIndex] = value; }
        }

        /// <summary>The quote character, which by default is a double quote.</summary>
        public char Quote
        {
            get { return SpecialChars[QuoteIndex]; }
            set { SpecialChars[QuoteIndex] = value; }
        }

        //Line feed.
        private const char Lf = (char)10;

        //Carriage Return
        private const char Cr = (char)13;

        /// <summary>
        /// The order is fixed. Delimiter reads and writes slot 0 and Quote slot 1, with carriage
        /// return and line feed after them. Reordering the array breaks both properties.
        /// </summary>
        protected char[] SpecialChars = new char[4] { ',', '"', Cr, Lf };
    }
}
