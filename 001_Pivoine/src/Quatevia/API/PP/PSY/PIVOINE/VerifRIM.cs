/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using Quatevia.PIVOINE.COMMON;
using Quatevia.PIVOINE.Domaine;
using System.Runtime.CompilerServices;

namespace QUATEVIA.API.PP.PSY.PIVOINE
{
	public class VerifRIM
	{
		public VerifRIM()
		{
		}
	}
}
