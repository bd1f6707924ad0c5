/*
 * Protobuf enum of billing modification types an event can carry, each tagged with its .proto
 * name. Values run without gaps from 0 to 16, so an unset field reads as cash in. Money moves in
 * and out through cash in, cash out, pay and win. Jackpot payouts come in several kinds: jp,
 * community jp win, global jp and remote jp. Bonus and final bonus sit beside separate final bonus
 * in and out entries. Rollback and cancel undo entries, free bets have their own pay and cancel,
 * and prize is the last value, 16.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Cylarel
{
	#region Enums
	public enum PEventBillingType {
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_CASH_IN")] PBillingModificationTypeCashIn = 0,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_CASH_OUT")] PBillingModificationTypeCashOut = 1,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_WIN")] PBillingModificationTypeWin = 2,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_PAY")] PBillingModificationTypePay = 3,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_JP")] PBillingModificationTypeJp = 4,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_BONUS")] PBillingModificationTypeBonus = 5,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_ROLLBACK")] PBillingModificationTypeRollback = 6,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_FINAL_BONUS")] PBillingModificationTypeFinalBonus = 7,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_FINAL_BONUS_IN")] PBillingModificationTypeFinalBonusIn = 8,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_FINAL_BONUS_OUT")] PBillingModificationTypeFinalBonusOut = 9,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_CANCEL")] PBillingModificationTypeCancel = 10,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_COMMUNITY_JP_WIN")] PBillingModificationTypeCommunityJpWin = 11,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_GLOBAL_JP")] PBillingModificationTypeGlobalJp = 12,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_REMOTE_JP")] PBillingModificationTypeRemoteJp = 13,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_PAY_FREE_BET")] PBillingModificationTypePayFreeBet = 14,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_CANCEL_FREE_BET")] PBillingModificationTypeCancelFreeBet = 15,
		[pbr::OriginalName("P_BILLING_MODIFICATION_TYPE_PRIZE")] PBillingModificationTypePrize = 16
	}
	#endregion
}
