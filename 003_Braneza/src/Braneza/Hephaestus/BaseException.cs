namespace Braneza.Hephaestus
{
    using System;
    
    
    // this is our base exception class
    public abstract class BaseException : Exception
    {
        protected BaseException()
        {
        }
        
        /// <summary>
        /// Adds nothing to the base text; derived exceptions supply their own Message.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
