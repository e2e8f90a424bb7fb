/*
 * Plain data holder for one alarm: its type, ID and description, all strings.
 */
namespace DravoVio.Common
{
	public class AlarmModel
	{
		public string AlarmType { get; set; }
		public string AlarmID { get; set; }
		public string AlarmDescription { get; set; }
	}
}
