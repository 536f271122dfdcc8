using System;

namespace WeldaRel
{
	public enum GpxColor : uint
	{
		Black       = 0xff000000,
		DarkRed     = 0xff8b0000,
		DarkGreen   = 0xff008b00,
		/// <summary>
		/// Like the other opaque colours, this value starts with an 0xff top byte.
		/// </summary>
		DarkYellow  = 0xff8b8b00,
		DarkBlue    = 0xff00008b,
		DarkMagenta = 0xff8b008b,
		DarkCyan    = 0xff008b8b,
		LightGray   = 0xffd3d3d3,
		DarkGray    = 0xffa9a9a9,
		Red         = 0xffff0000,
		Green       = 0xff00b000,
		Yellow      = 0xffffff00,
		Blue        = 0xff0000ff,
		Magenta     = 0xffff00ff,
		Cyan        = 0xff00ffff,
		White       = 0xffffffff,
		/// <summary>
		/// The top byte is 0 here, while every opaque colour has 0xff there.
		/// </summary>
		Transparent = 0xffffff
	};

	public enum GpxObjectType
	{
		None = 0,    // Type Undefined
		Attributes = 1,    // Attributes element
		Metadata = 2,    // Metadata element
		WayPoint = 3,    // WayPoint element
		Route = 4,    // Route element
		Track = 5     // Track element
	};
}
