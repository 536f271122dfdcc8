/*
 * Event signature passing the sender and a new string value.
 */
namespace Applets
{
	public delegate void StrengChangedEventHandler(object sender, string val);
}
