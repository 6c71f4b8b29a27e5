namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Index of an attribute in the arrays of DataPool.getHeroAttribute; durability is the hp at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"HumanAttr")]
    public enum HumanAttr
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ATTR_DURABLE", Value=0)]
        ATTR_DURABLE = 0
    }
}
