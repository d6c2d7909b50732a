namespace ProtoBuf
{
    /// <summary>
    /// Used to hold sub-item tokens, to save having to use a dictionary
    /// </summary>
    public struct SubItemToken
    {
        internal readonly int value;
        /// <summary>
        /// The constructor is internal, so code outside this assembly can only get the default
        /// token.
        /// </summary>
        internal SubItemToken(int value) { this.value = value; }
    }
}
