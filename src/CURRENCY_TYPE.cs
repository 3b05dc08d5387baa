/// <summary>
/// The title's virtual currencies. PlayfabManager maps each to its code (DU, GE, GO, ME, TI, SR, SE,
/// SL, SM, SP, BC).
/// </summary>
public enum CURRENCY_TYPE
{
    DUST,
    GEMS,
    GOLD,
    MEAT,
    TICKET,
    SHARD_RARE,
    SHARD_EPIC,
    SHARD_LEGENDARY,
    SHARD_MYTHICAL,
    SHARD_PRIMAL,
    BUDDY_COINS
}
