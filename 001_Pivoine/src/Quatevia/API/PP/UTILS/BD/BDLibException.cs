#region Using Directives

using System;

#endregion

namespace QUATEVIA.API.PP.UTILS.BD
{
	/// <summary>
	/// Classe d'exception personnalisée
	/// </summary>
	public class BDLibException : Exception
	{
		#region CONSTRUCTORS

		/// <summary>
		/// Simple exception sans message
		/// </summary>
		public BDLibException()
		{}

		/// <summary>
		/// Simple exception
		/// </summary>
		/// <param name="message"></param>
		public BDLibException(string message) : base(message)
		{}

        /// <summary>
        /// Exception prenant en charge une exception d'origine
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
		public BDLibException(string message, Exception inner): base(message, inner)
		{}

		#endregion
	}
}
