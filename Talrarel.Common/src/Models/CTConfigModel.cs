/*
 * Holds four conductivity settings: the cell constant is set only through the constructor, the
 * other three can be reassigned, and CreateCopy builds a new instance from the current values.
 */
namespace Talrarel.Common.Models
{
	public class CTConfigModel
	{
		public float CellConstant { get; private set; }
		public CTReferenceTemp SpCondReferenceTemp { get; set; }
		public float SpCond { get; set; }
		public float TdsConv { get; set; }

		public CTConfigModel(float cellConstant, CTReferenceTemp spCondReferenceTemp, float spCond, float tdsConv)
		{
			CellConstant = cellConstant;
			SpCondReferenceTemp = spCondReferenceTemp;
			SpCond = spCond;
			TdsConv = tdsConv;
		}

		public CTConfigModel CreateCopy()
		{
			return new CTConfigModel(CellConstant, SpCondReferenceTemp, SpCond, TdsConv);
		}
	}
}
