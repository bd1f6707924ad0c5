/*
 * Base type for video players that AdMovieUpdater hands a cached file path, or null.
 */
using org.ElvoMex.Core;

namespace SolreTec.Common.GameComponents.MovieBanner
{
	public abstract class AMoviePlayer : Binder
	{
		public abstract void SetMoviePath(string path);
	}
}
