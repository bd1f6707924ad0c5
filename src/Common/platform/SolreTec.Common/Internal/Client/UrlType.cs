/*
 * Kinds of URL the client can address: Management or GG.
 */
namespace SolreTec.Common.Internal.Client
{
    public enum UrlType
    {
        Management,
        GG,
    }
}
