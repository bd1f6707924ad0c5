/*
 * Rocket-specific RestartEventController that adds no behaviour of its own.
 */
using SolreTec.Common.GameComponents;

namespace RocketGame
{
	public class RocketRestartEventController : RestartEventController
	{
		
	}
}
