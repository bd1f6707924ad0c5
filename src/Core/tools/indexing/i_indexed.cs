/*
 * Anything that carries a settable integer index.
 */
namespace SolreTec.Common.Tools.Indexing
{
	public interface IIndexed
	{
		int Index { get; set; }
	}
}
