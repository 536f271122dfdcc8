/*
 * Defines eleven named role values, numbered from zero in declaration order.
 */
namespace Applets
{
    public enum AppRole
    {
        Master,
        Slave,
        MainApp,
        Applet,
        Secondary,
        DmiApplet,
        SecondApplet,
        Client,
        Acquisition,
        AnalysisAndAcquisition,
        ChainageOnly
    }
}
