/*
 * Packs four hardware identifiers into one decimal number cast to ProbeType.
 */
using Talrarel.Common.Enums;

namespace Talrarel.Common.Factories
{
	public class ProbeTypeFactory
	{
		public ProbeType Create(ushort product, ushort model, ushort subModel, ushort ports)
		{
			// Example: 1, 2, 3, 4 gives 1020304, two decimal digits for each lower field.
			return (ProbeType)(1000000 * product + 10000 * model + 100 * subModel + ports);
		}
	}
}
