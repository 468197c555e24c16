namespace SolneNia.Data.IO.Material
{
	/// <summary>
	/// Float, Int and Texture occupy single bits 0, 1 and 2, with values 1, 2 and 4. Image combines
	/// bit 16 with the Texture bit, giving 65540, so a test for the Texture bit is also true for
	/// Image. Image2 combines bit 17 with the Texture bit in the same way, and is read and written
	/// like the other texture kinds.
	/// </summary>
	public enum ShaderFieldDataType : int
	{
		Float = 1 << 0,
		Int = 1 << 1,
		Texture = 1 << 2,
		Image = 1 << 16 | 1 << 2,
		Image2 = 1 << 17 | 1 << 2
	}
}
