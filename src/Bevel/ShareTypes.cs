namespace Bevel
{
	/// <summary>
	/// Specifies the line's style. 
	/// </summary>
	public enum BevelStyle
	{
		/// <summary>
		/// Creates a sunken line
		/// </summary>
		Lowered,
		/// <summary>
		/// Creates a raised line
		/// </summary>
		Raised,
	}

	/// <summary>
	/// Specifies the line's type. 
	/// </summary>
	public enum BevelType
	{
		/// <summary>
		/// Creates a complete box
		/// </summary>
		Box,
		/// <summary>
		/// Frame
		/// </summary>
		Frame,
		/// <summary>
		/// Creates a line on the top border
		/// </summary>
		TopLine,
		/// <summary>
		/// Creates a line on the bottom border
		/// </summary>
		BottomLine,
		/// <summary>
		/// Creates a line on the left border
		/// </summary>
		LeftLine,
		/// <summary>
		/// Creates a line on the right border
		/// </summary>
		RightLine,
		/// <summary>
		/// Creates a spacer object (does nothing)
		/// </summary>
		Spacer,
	}
}
