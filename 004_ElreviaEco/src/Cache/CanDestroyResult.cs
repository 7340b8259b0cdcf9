namespace Elrevia.Eco.Cache
{
	/// <summary>
	/// Container object holding whether objects can be destroyed.
	/// </summary>
	public class CanDestroyResult
    {
        /// <summary>
        /// A new result says objects can be destroyed until someone sets it to false.
        /// </summary>
        private bool result = true;

        public bool Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CanDestroyResult()
        {
        }
	}
}
