namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// Various modes available for serial communication.
    /// </summary>
    public enum SerialMode
    {
        /// <summary>
        /// Wide: 16-bit value + ASCII() byte for nibbles (sent with MSB)
        /// e.g. 'key1 value key2 value CR'.
        /// </summary>
        Wide,

        /// <summary>
        /// Normal: 8-bit value  e.g. 'A value B value CR'.
        /// </summary>
        Normal,

        /// <summary>
        /// Packed: variable bits per field and packed 7-bits per sent byte,
        /// field values are batched depending on data size. packet flag (in
        /// param header) indicate if packing of data has been used. Parameter data
        /// sent as binary, ascii converted at server.
        /// </summary>
        Packed
    }
}
