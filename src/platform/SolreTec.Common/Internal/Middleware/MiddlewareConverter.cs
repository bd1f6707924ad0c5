/*
 * Copies fields one by one between the middleware types and the protobuf messages: ToRequest
 * builds the outgoing PClientRequest from an MwRequest, and ToResponse builds an MwResponse from a
 * PClientResponse, with several fields renamed along the way.
 */
using System.Linq;
using SolreTec.Common.Internal.Middleware;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Client {
	public class MiddlewareConverter {
        public virtual PClientRequest ToRequest(MwRequest request) {
            // PlaceId is cast to uint, and MobileOtp, RequestFruitSlot and RequestDouble map to
            // Otp, InstantFruitSlot and Double.
            return new PClientRequest {
                Trx = request.Trx,
                Token = request.Token,
                Auth = request.Auth,
                PlaceId = (uint) request.PlaceId,
                Module = request.Module,
                Connection = request.Connection,
                PlayersCount = request.PlayersCount,
                Ping = request.Ping,
                Otp = request.MobileOtp,
                Names = request.Names,
                ConnectionReport = request.ConnectionReport,
                Referrer = request.Referrer,
                SkipFormats = request.SkipFormats,
                InstantFruitSlot = request.RequestFruitSlot,
                Double = request.RequestDouble

            };
        }

        public virtual MwResponse ToResponse(PClientResponse response) {
            // Gifts becomes an array of gift place ids, or null when the response has no gifts,
            // which OnResponseHandler checks for.
            var res = new MwResponse {
                IsExpired = response.IsExpired,
                Trx = response.Trx,
                Token = response.Token,
                DeviceId = response.DeviceId,
                Status = response.Status,
                StatusDescription = response.StatusDescription,
                Ping = response.Ping,
                Connection = response.Connection,
                Device = response.Device,
                GameEvent = response.Event,
                PlaceId = response.PlaceId,
                GameModule = response.Module,
                DeviceNames = response.Names,
                ResponseFruit = response.InstantFruitSlot,
                ResponseDouble = response.Double,
                Gifts = response.Gifts?.Gifts.Select(g => (int) g.PlaceId).ToArray(),
                Balances = new()
            };
            // Balances starts as an empty collection and is filled only when the response has
            // some, so readers can take Count without a null check.
            if (response.Balances != null && response.Balances.Count > 0) {
                res.Balances.AddRange(response.Balances);
            }
            return res;
        }
    }
}
