/*
 * Declares Event17, holding only an empty public parameterless constructor.
 */
namespace DravoVio.EventParser
{
	public class Event17
	{
		public Event17()
		{
		}
	}
}
