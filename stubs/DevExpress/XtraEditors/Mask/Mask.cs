// Stand-in for DevExpress.XtraEditors.Mask, written for this project (mask kinds; checking is in MaskProperties).
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx, DateTime, Simple, Regular, Custom }
}
