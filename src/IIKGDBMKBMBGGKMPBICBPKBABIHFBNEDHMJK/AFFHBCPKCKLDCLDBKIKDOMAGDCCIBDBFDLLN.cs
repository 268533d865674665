namespace IIKGDBMKBMBGGKMPBICBPKBABIHFBNEDHMJK
{
    /// <summary>
    /// The base of the page encryptions (see EncryptionKey.Cypher); rows carry the one of their
    /// storage.
    /// </summary>
    internal abstract class AFFHBCPKCKLDCLDBKIKDOMAGDCCIBDBFDLLN
    {
    }
}
