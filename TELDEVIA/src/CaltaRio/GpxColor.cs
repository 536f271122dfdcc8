/*
 * Named 32-bit colors packed as 0xAARRGGBB, with alpha in the top byte and red, green and blue in
 * the lower three.
 */
using System;

namespace CaltaRio
{
    public enum GpxColor : UInt32
    {
        Black = 0xff000000u,
        DarkRed = 0xff8b0000u,
        DarkGreen = 0xff008b00u,
        DarkYellow = 0xff8b8b00u,  // Yellow
        DarkBlue = 0xff00008bu,
        DarkMagenta = 0xff8b008bu,
        DarkCyan = 0xff008b8bu,

        LightGray = 0xffd3d3d3u,
        DarkGray = 0xffa9a9a9u,

        Red = 0xffff0000u,
        Green = 0xff00b000u,
        Yellow = 0xffffff00u,
        Blue = 0xff0000ffu,
        Magenta = 0xffff00ffu,
        Cyan = 0xff00ffffu,
        White = 0xffffffffu,
        /// <summary>
        /// This is the only entry with a zero top byte, so it has no opacity while its color bytes
        /// stay white.
        /// </summary>
        Transparent = 0x00FFFFFFu,
        
    }

}
