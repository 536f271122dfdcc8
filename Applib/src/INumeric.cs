/*
 * Contract for a numeric value converted between user-facing and file representations, each as a
 * number or text, with range limits, a default and a boolean view; changes are reported through
 * NumericChangedEvent.
 */
namespace Applets
{
	/// <summary>
	/// The new value arrives as a double.
	/// </summary>
	public delegate void NumericChangedEventHandler(object sender, double val);
	public interface INumeric
	{
		double ToUser(double Value);
		string ToUserText(double Value);
		double ToFile(double Value);
		string ToFileText(double Value);
		double FromUser(double Value);
		double FromUser(string Value);
		double FromFile(double Value);
		double FromFile(string Value);
		string UnitLabel();
		bool Test();
		bool Limited();
		bool Crop();
		string MinText{ get; }
		string MaxText{ get; }
		string UserText{ get; set; }
		string FileText{ get; set; }
		string DefaultText{ get; set; }
		string MessagePrefix{ get; set; }
		double Default{ get; set; }
		bool Boolean{ get; set; }
		string BooleanText{ get; set; }
		event NumericChangedEventHandler NumericChangedEvent;
	}
}
