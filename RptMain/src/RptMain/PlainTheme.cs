using System;
using System.Reflection;
using WeifenLuo.WinFormsUI.Docking;

namespace RptMain
{
    /// <summary>
    /// The plainest dock panel theme: the library's own default panes, strips and splitters, with
    /// an empty skin and palette. The library ships no public theme; its default one is only for
    /// its designer and is refused when content is shown, so its parts are taken over here.
    /// </summary>
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            var defaultTheme = (ThemeBase)Activator.CreateInstance(typeof(DockPanel).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme"), true);
            foreach (PropertyInfo factory in typeof(DockPanelExtender).GetProperties())
                if (factory.CanWrite)
                    factory.SetValue(Extender, factory.GetValue(defaultTheme.Extender));
            Skin = new DockPanelSkin();
            ColorPalette = new DockPanelColorPalette(new PlainPalette());
        }

        class PlainPalette : IPaletteFactory
        {
            public void Initialize(DockPanelColorPalette palette)
            {
            }
        }
    }
}
