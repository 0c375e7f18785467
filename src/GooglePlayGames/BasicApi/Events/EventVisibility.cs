/*
 * Event visibility states, numbered from 1 with no zero member.
 */
namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility
	{
		Hidden = 1,
		Revealed = 2
	}
}
