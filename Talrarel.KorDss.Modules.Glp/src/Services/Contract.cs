/*
 * Guard helper that throws DesignByContractException for a null argument.
 */
namespace Talrarel.KorDss.Modules.Glp.Services
{
	public static class Contract
	{
		public static void IsNotNull(object obj)
		{
			if (obj == null) { throw new DesignByContractException("Object must not be null"); }
		}
	}
}
