/*
 * Holds six turbidity coefficients that are supplied together to the constructor and cannot be
 * reassigned from outside the class.
 */
namespace Talrarel.Common.Models
{
	public class TurbidityConfigModel
	{
		public float C1 { get; private set; }
		public float C2 { get; private set; }
		public float C3 { get; private set; }
		public float C4 { get; private set; }
		public float C5 { get; private set; }
		public float C6 { get; private set; }

		public TurbidityConfigModel(float c1, float c2, float c3, float c4, float c5, float c6)
		{
			C1 = c1;
			C2 = c2;
			C3 = c3;
			C4 = c4;
			C5 = c5;
			C6 = c6;
		}
	}
}
