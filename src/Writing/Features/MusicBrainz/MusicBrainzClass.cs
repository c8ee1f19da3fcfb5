/*
 * Queries the MusicBrainz version 1 XML web service for releases and turns the responses into
 * album summaries and album details. LoadAlbumsAsync searches by title, artist and track count,
 * and LoadAlbumDetailAsync fetches one release by its GUID together with its tracks, artist and
 * release events. Both go through LoadDataAsync, which adds the XML format parameter, performs the
 * HTTP request and parses the body. Both return null when that request does not succeed.
 */
using ID3renamer.Net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ID3renamer.Writing.Features.MusicBrainz
{
    internal class MusicBrainzClass
    {
        private const string ReleaseResourceURL = "http://musicbrainz.org/ws/1/release/";

        public async Task<IEnumerable<AlbumBasicInfo>> LoadAlbumsAsync(string album = null, string artist = null, int? numberOfTracks = null)
        {
            var searchParameters = new Dictionary<string, string>();

            if (!string.IsNullOrWhiteSpace(album))
                searchParameters.Add("title", album.Trim());

            if (!string.IsNullOrWhiteSpace(artist))
                searchParameters.Add("artist", artist.Trim());

            if (numberOfTracks != null)
                searchParameters.Add("count", numberOfTracks.ToString());

            // With no usable criterion, no request is sent and an empty sequence is returned,
            // which callers can tell apart from the null returned for a failed request.
            if (searchParameters.Empty())
                return Enumerable.Empty<AlbumBasicInfo>();

            searchParameters.Add("limit", "999");

            var xmlResult = await LoadDataAsync(ReleaseResourceURL, searchParameters).ConfigureAwait(false);
            if (xmlResult != null)
            {
                var xns = xmlResult.Root.GetDefaultNamespace().NamespaceName;
                // Each release element yields its id attribute as a Guid, its title and its
                // artist's name. The Select is deferred, so the elements are read only as the
                // sequence is enumerated.
                return xmlResult.Root.Element(name: XName.Get("release-list", xns)).SafeMemberAccess(rl =>
                    rl.Elements(XName.Get("release", xns)).Select(release => new AlbumBasicInfo(
                        id: new Guid(release.Attribute("id").Value),
                        albumName: release.Element(XName.Get("title", xns)).Value,
                        artistName: release.Element(XName.Get("artist", xns)).Element(XName.Get("name", xns)).Value)),
                    Enumerable.Empty<AlbumBasicInfo>());
            }

            return null;
        }

        public async Task<AlbumDetailedInfo> LoadAlbumDetailAsync(Guid id)
        {
            var xmlResult = await LoadDataAsync(ReleaseResourceURL + id, new Dictionary<string, string> {
                { "inc", "tracks artist release-events" } }).ConfigureAwait(false);
            if (xmlResult != null)
            {
                var xns = xmlResult.Root.GetDefaultNamespace().NamespaceName;
                // The release date is the earliest event date that parses as yyyy-MM-dd, yyyy-MM
                // or yyyy. For example, events 1999 and 1998-05 give 1 May 1998, because a missing
                // month or day defaults to 1.
                return xmlResult.Root.Element(name: XName.Get("release", xns)).SafeMemberAccess(r =>
                    new AlbumDetailedInfo(
                        id,
                        r.Element(name: XName.Get("title", xns)).Value,
                        r.Element(name: XName.Get("artist", xns)).Element(name: XName.Get("name", xns)).Value,
                        releaseDate: r.Element(XName.Get("release-event-list", xns)).SafeMemberAccess(res => res.Elements(name: XName.Get("event", xns))
                                .Select(e => e.Attribute(name: "date").SafeMemberAccess(d =>
                                    (DateTime?)DateTime.ParseExact(d.Value, new[] { "yyyy'-'MM'-'dd", "yyyy'-'MM", "yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None))).Where(ed => ed != null).Min()),
                        tracks: r.Element(name: XName.Get("track-list", xns)).Elements(name: XName.Get("track", xns))
                                .Select(t =>
                                {
                                    var tid = new Guid(t.Attribute(name: "id").Value);
                                    var tname = t.Element(name: XName.Get("title", xns)).Value;
                                    var tlengthElement = t.Element(name: XName.Get("duration", xns));
                                    // The duration is given in milliseconds, so 245000 becomes 4
                                    // minutes 5 seconds.
                                    var tlength = tlengthElement.SafeMemberAccess(d => (TimeSpan?)TimeSpan.FromMilliseconds(int.Parse(d.Value, CultureInfo.InvariantCulture)));
                                    return new AlbumDetailedInfoTrack(tid, tname, tlength);
                                }).ToArray()));
            }
            return null;
        }

        private async Task<XDocument> LoadDataAsync(string url, IDictionary<string, string> searchParameters)
        {
            // This adds to the caller's dictionary, so each call needs a fresh dictionary, because
            // Dictionary.Add throws if the type key is already present.
            searchParameters.Add("type", "xml");
            var result = await MyWebClient.GetDataAsync(url, searchParameters, timeout: default(TimeSpan?)).ConfigureAwait(false);
            // Item1 reports whether the request succeeded and Item2 holds the response text, which
            // is parsed as XML only on success.
            if (result.Item1)
                return XDocument.Parse(result.Item2);

            return null;
        }
    }
}
