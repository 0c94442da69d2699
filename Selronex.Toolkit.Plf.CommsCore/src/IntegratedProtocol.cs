/*
 * Decompresses a bit-packed, Huffman-coded stream with back-references into plain bytes.
 * Inflater.Decompress pulls 4096-byte chunks from an InflateState and writes them to the output
 * stream. InflateState reads each block header through a BitReader. It then emits stored bytes or
 * decodes literal and length/distance symbols through the current CodeTables, copying
 * back-references out of an OutputWindow that mirrors everything produced. State persists across
 * Read calls, so a back-reference can be split between calls. IntList is a separate growable int
 * list.
 */
#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  /// <summary>
  /// Growable int array that starts at capacity 16 and doubles when full; Add returns the index the
  /// value landed at, so the 17th Add grows the array to 32 and returns 16.
  /// </summary>
  internal sealed class IntList
  {
    private int[] items;
    private int count;

    public int Count => this.count;

    public IntList() => this.items = new int[16];

    /// <summary>
    /// Bounds come from the backing array, not Count, so an index at or past Count but below
    /// capacity reads an unused slot (0) without throwing.
    /// </summary>
    public int this[int index] => this.items[index];

    public int Add(int value)
    {
      if (this.count == this.items.Length)
      {
        int[] larger = new int[this.count * 2];
        System.Array.Copy(this.items, 0, larger, 0, this.count);
        this.items = larger;
      }
      this.items[this.count] = value;
      return this.count++;
    }

    /// <summary>
    /// Returns a copy trimmed to Count, so later Adds don't change it.
    /// </summary>
    public int[] ToArray()
    {
      int[] result = new int[this.count];
      System.Array.Copy(this.items, 0, result, 0, this.count);
      return result;
    }
  }

  /// <summary>
  /// The pair of dn values a compressed block is decoded with: LengthTable for literal/length
  /// symbols, and DistanceTable for the distance symbol that follows a length.
  /// </summary>
  internal sealed class CodeTables
  {
    internal dn LengthTable;
    internal dn DistanceTable;

    public CodeTables()
    {
    }
  }

  internal sealed class Inflater
  {
    /// <summary>
    /// Loops until Read returns 0, which only happens once the last block is used up; neither
    /// stream is closed or flushed here.
    /// </summary>
    public static void Decompress(System.IO.Stream input, System.IO.Stream output)
    {
      byte[] buffer = new byte[4096];
      Inflater.InflateState state = new Inflater.InflateState(input);
      int read;
      while ((read = state.Read(buffer, 0, buffer.Length)) > 0)
        output.Write(buffer, 0, read);
    }

    public sealed class InflateState
    {
      /// <summary>
      /// Block-type values as read from the 4-bit field that follows the last-block bit; symbol 256
      /// in the literal/length alphabet ends a compressed block.
      /// </summary>
      private const int StoredBlock = 13;
      private const int FixedBlock = 9;
      private const int DynamicBlock = 2;
      private const int EndOfBlock = 256;
      /// <summary>
      /// Stored-block lengths are read as 16 bits and XORed with this value.
      /// </summary>
      private const int StoredLengthKey = 47365;

      private Inflater.BitReader input;
      /// <summary>
      /// Keeps the most recent 32769 output bytes so back-references can be copied, including
      /// across Read calls.
      /// </summary>
      private readonly Inflater.OutputWindow window = new Inflater.OutputWindow(32769);
      private CodeTables tables;
      /// <summary>
      /// -1 means there is no current block, and Read fetches a new header whenever this is
      /// negative.
      /// </summary>
      private int blockType = -1;
      private int matchDistance = -1;
      private bool lastBlock;
      private int storedRemaining;
      private long blockStart;
      private long blockEnd;
      private bool finished;
      /// <summary>
      /// Bytes of a back-reference not yet emitted because the caller's buffer filled; ReadBlock
      /// resumes it before decoding anything new.
      /// </summary>
      private int pendingLength;
      /// <summary>
      /// Set once the end-of-block symbol is seen, and set up front for stored blocks so the
      /// symbol-decoding path is skipped.
      /// </summary>
      private bool blockDone;

      public InflateState(System.IO.Stream input) => this.input = new Inflater.BitReader(input);

      /// <summary>
      /// Fills up to count bytes, crossing block boundaries as needed: a ReadBlock return of 0
      /// means the current block is exhausted, so blockType is reset and the next header is read.
      /// Fewer than count bytes come back only once the last block is finished; a count of 0, or a
      /// call after the end, returns 0.
      /// </summary>
      public int Read(byte[] buffer, int offset, int count)
      {
        if (count == 0 || this.finished)
          return 0;
        int total = 0;
        while (total < count)
        {
          // finished becomes true when ReadBlockHeader returns false, which only happens when
          // asked for a header after a block flagged as last.
          while (this.blockType < 0 && !this.finished)
            this.finished = !this.ReadBlockHeader();
          if (this.finished)
            break;
          int read = this.ReadBlock(buffer, offset + total, count - total);
          if (read > 0)
            total += read;
          else
            this.blockType = -1;
        }
        return total;
      }

      /// <summary>
      /// Reads a 1-bit last-block flag, then a 4-bit type. Stored blocks align to a byte and read a
      /// masked 16-bit length, fixed blocks take di.aei, and dynamic blocks first read their own
      /// code lengths. blockStart and blockEnd bracket the header in bits.
      /// </summary>
      private bool ReadBlockHeader()
      {
        if (this.lastBlock)
          return false;
        this.blockStart = this.input.BitPosition;
        this.lastBlock = this.input.ReadBits(1) > 0;
        this.blockType = this.input.ReadBits(4);
        if (this.blockType == StoredBlock)
        {
          // Stored data starts on a byte boundary, so the unread bits of the current byte are
          // dropped before the length is read.
          this.input.AlignToByte();
          this.storedRemaining = this.input.ReadBits(16) ^ StoredLengthKey;
          this.tables = (CodeTables) null;
          this.blockDone = true;
        }
        else if (this.blockType == FixedBlock)
        {
          this.storedRemaining = 0;
          this.tables = di.aei;
          this.blockDone = false;
        }
        else if (this.blockType == DynamicBlock)
        {
          DecodeEntry[] literals;
          DecodeEntry[] distances;
          this.ReadDynamicTables(this.input, out literals, out distances);
          this.storedRemaining = 0;
          this.tables = di.aeo(literals, distances);
          this.blockDone = false;
        }
        this.blockEnd = this.input.BitPosition;
        return true;
      }

      /// <summary>
      /// Returns the number of bytes produced in this call, and a 0 tells Read the block is done.
      /// Stored blocks copy raw bytes from the stream and mirror them into the window.
      /// </summary>
      private int ReadBlock(byte[] buffer, int offset, int count)
      {
        int start = offset;
        if (this.blockType == StoredBlock)
        {
          if (this.storedRemaining > 0)
          {
            int chunk = System.Math.Min(count, this.storedRemaining);
            // After the aligned 16-bit length read, the BitReader buffer is empty, so raw bytes
            // can be taken straight from the stream.
            this.input.ReadBytes(buffer, offset, chunk);
            this.window.Write(buffer, offset, chunk);
            this.storedRemaining -= chunk;
            count -= chunk;
            offset += chunk;
          }
        }
        else if (!this.blockDone)
        {
          // Finish a back-reference left from the previous call before decoding new symbols.
          if (this.pendingLength > 0)
            this.CopyMatch(buffer, ref offset, ref count);
          while (count > 0)
          {
            // Symbols 0–255 are literal bytes, 256 ends the block and 257–285 start a
            // back-reference; any other value produces no output.
            int symbol = Inflater.InflateState.DecodeSymbol(this.input, this.tables.LengthTable);
            this.blockDone = symbol == EndOfBlock;
            if (this.blockDone)
              break;
            if (symbol < 256)
            {
              buffer[offset++] = (byte) symbol;
              this.window.WriteByte((byte) symbol);
              --count;
            }
            else if (symbol <= 285)
            {
              // The length comes from the base and extra-bit count di.aeo gives for the symbol,
              // and the distance is decoded from the distance table right after.
              int length = Inflater.InflateState.ReadLength(this.input, symbol);
              int distance = Inflater.InflateState.ReadDistance(this.input, this.tables.DistanceTable);
              this.matchDistance = distance;
              this.pendingLength = length;
              // CopyMatch can stop early when count reaches 0, leaving pendingLength for the next
              // call.
              this.CopyMatch(buffer, ref offset, ref count);
            }
          }
        }
        this.blockEnd = this.input.BitPosition;
        return offset - start;
      }

      /// <summary>
      /// Emits min(pendingLength, count) bytes of the back-reference. It fetches at most distance
      /// bytes once, because only those exist before the copy starts, and repeats that chunk when
      /// the length exceeds the distance. Example: distance 2 and length 5 with the window ending
      /// in 'ab' give chunk 'ab' and output 'ababa'. Every piece is also written to the window so
      /// later matches see it.
      /// </summary>
      private void CopyMatch(byte[] buffer, ref int offset, ref int count)
      {
        int remaining = System.Math.Min(this.pendingLength, count);
        byte[] chunk = this.window.CopyRecent(this.matchDistance, System.Math.Min(remaining, this.matchDistance));
        count -= remaining;
        this.pendingLength -= remaining;
        while (remaining > chunk.Length)
        {
          System.Array.Copy(chunk, 0, buffer, offset, chunk.Length);
          offset += chunk.Length;
          remaining -= chunk.Length;
          this.window.Write(chunk, 0, chunk.Length);
        }
        System.Array.Copy(chunk, 0, buffer, offset, remaining);
        offset += remaining;
        this.window.Write(chunk, 0, remaining);
      }

      /// <summary>
      /// Discards up to count decompressed bytes in 1024-byte reads and returns false if the data
      /// ended first; a count of 0 or less returns true without reading.
      /// </summary>
      public bool Skip(int count)
      {
        byte[] buffer = new byte[1024];
        int read;
        while (count > 0 && (read = this.Read(buffer, 0, System.Math.Min(1024, count))) > 0)
          count -= read;
        return count <= 0;
      }

      /// <summary>
      /// Decodes and discards everything up to the end of the last block.
      /// </summary>
      public void Drain()
      {
        byte[] buffer = new byte[1024];
        while (this.Read(buffer, 0, 1024) > 0)
        {
        }
      }

      /// <summary>
      /// Walks from node one bit at a time, taking afe on a 1 bit and afd on a 0, until it reaches
      /// a node with afb set, and returns that node's afc; reaching null during the walk makes the
      /// afc read throw NullReferenceException.
      /// </summary>
      private static int DecodeSymbol(Inflater.BitReader reader, dn node)
      {
        while (node != null && !node.afb)
          node = reader.ReadBits(1) > 0 ? node.afe : node.afd;
        return node.afc;
      }

      /// <summary>
      /// di.aeo gives the base length and the extra-bit count for a symbol in 257–285, and that
      /// many raw bits are then added to the base.
      /// </summary>
      private static int ReadLength(Inflater.BitReader reader, int symbol)
      {
        int baseLength;
        int extraBits;
        di.aeo(symbol, out baseLength, out extraBits);
        if (extraBits > 0)
          return baseLength + reader.ReadBits(extraBits);
        return baseLength;
      }

      /// <summary>
      /// The decoded distance symbol indexes di.aem for the base and di.aen for how many extra bits
      /// to add.
      /// </summary>
      private static int ReadDistance(Inflater.BitReader reader, dn tree)
      {
        int symbol = Inflater.InflateState.DecodeSymbol(reader, tree);
        int baseDistance = di.aem[symbol];
        int extraBits = di.aen[symbol];
        if (extraBits <= 0)
          return baseDistance;
        return baseDistance + reader.ReadBits(extraBits);
      }

      /// <summary>
      /// Header fields: 5 bits give the literal/length count (257–288), 5 bits the distance count
      /// (1–32) and 4 bits the code-length count (4–19). Those code-length lengths are 3 bits each,
      /// placed in the order di.aej gives, and unlisted entries stay 0. Passed through di.aeo and
      /// di.ajo, they yield the dn that decodes one combined run of literal and distance lengths,
      /// which is then split into the two arrays.
      /// </summary>
      private void ReadDynamicTables(Inflater.BitReader reader, out DecodeEntry[] literals, out DecodeEntry[] distances)
      {
        int literalCount = reader.ReadBits(5) + 257;
        int distanceCount = reader.ReadBits(5) + 1;
        int codeLengthCount = reader.ReadBits(4) + 4;
        int[] order = di.aej;
        int[] codeLengths = new int[19];
        for (int index = 0; index < codeLengthCount; ++index)
          codeLengths[order[index]] = reader.ReadBits(3);
        dn tree = di.ajo(di.aeo(codeLengths));
        int[] lengths = Inflater.InflateState.ReadCodeLengths(reader, tree, literalCount + distanceCount);
        literals = new DecodeEntry[literalCount];
        for (int index = 0; index < literalCount; ++index)
          literals[index].Code = lengths[index];
        di.aeo(literals);
        distances = new DecodeEntry[distanceCount];
        for (int index = 0; index < distanceCount; ++index)
          distances[index].Code = lengths[index + literalCount];
        di.aeo(distances);
      }

      /// <summary>
      /// Symbols 0–15 are lengths. 16 repeats the previous length 3–6 times (2 extra bits), 17
      /// leaves 3–10 zeros (3 bits) and 18 leaves 11–138 zeros (7 bits), the zeros coming from the
      /// fresh array. The index advances by the run minus one and then by the shared ++index, so an
      /// 18 with extra bits 5 skips 16 entries.
      /// </summary>
      private static int[] ReadCodeLengths(Inflater.BitReader reader, dn tree, int count)
      {
        int[] lengths = new int[count];
        int index = 0;
        while (index < count)
        {
          int symbol = Inflater.InflateState.DecodeSymbol(reader, tree);
          if (symbol < 16)
          {
            lengths[index] = symbol;
          }
          else if (symbol == 16)
          {
            int repeat = reader.ReadBits(2) + 3;
            for (int offset = 0; offset < repeat; ++offset)
              lengths[index + offset] = lengths[index - 1];
            index += repeat - 1;
          }
          else if (symbol == 17)
          {
            int zeros = reader.ReadBits(3) + 3;
            index += zeros - 1;
          }
          else if (symbol == 18)
          {
            int zeros = reader.ReadBits(7) + 11;
            index += zeros - 1;
          }
          ++index;
        }
        return lengths;
      }
    }

    /// <summary>
    /// Reads bits least-significant first from a byte stream. bitsUsed counts consumed bits in
    /// bitBuffer and bitsAvailable counts loaded ones. BitPosition counts bits handed out, plus
    /// bits dropped by AlignToByte and bytes read raw.
    /// </summary>
    private sealed class BitReader
    {
      private readonly System.IO.Stream stream;
      internal long BitPosition;
      private uint bitBuffer;
      private int bitsUsed;
      private int bitsAvailable;

      internal BitReader(System.IO.Stream stream)
      {
        this.stream = stream;
      }

      /// <summary>
      /// Loads whole bytes above the unread bits until count bits are present, then masks the low
      /// count bits starting at bitsUsed. Example: with 3 unread bits and count 5, one byte is
      /// loaded and the result holds those 3 bits at its low end, followed by the byte's low 2
      /// bits.
      /// </summary>
      internal int ReadBits(int count)
      {
        this.BitPosition += (long) count;
        int needed = count - (this.bitsAvailable - this.bitsUsed);
        while (needed > 0)
        {
          // ReadByte returns -1 at end of stream, and the checked cast to uint then throws
          // OverflowException.
          this.bitBuffer = this.bitBuffer | checked ((uint) this.stream.ReadByte()) << this.bitsAvailable;
          this.bitsAvailable += 8;
          needed -= 8;
        }
        int result = (int) (this.bitBuffer >> this.bitsUsed) & (1 << count) - 1;
        this.bitsUsed += count;
        if (this.bitsAvailable == this.bitsUsed)
        {
          this.bitsAvailable = this.bitsUsed = 0;
          this.bitBuffer = 0U;
          return result;
        }
        // Once a byte or more is consumed, used bits are shifted out and both counters rebased, so
        // bitsUsed restarts at 0.
        if (this.bitsUsed >= 8)
        {
          this.bitBuffer >>= this.bitsUsed;
          this.bitsAvailable -= this.bitsUsed;
          this.bitsUsed = 0;
        }
        return result;
      }

      /// <summary>
      /// After any ReadBits fewer than 8 unread bits remain, all from the last loaded byte, so
      /// dropping them reaches the next byte boundary; they are still counted into BitPosition.
      /// </summary>
      internal void AlignToByte()
      {
        if (this.bitsAvailable != this.bitsUsed)
          this.BitPosition += (long) (this.bitsAvailable - this.bitsUsed);
        this.bitsAvailable = this.bitsUsed = 0;
        this.bitBuffer = 0U;
      }

      /// <summary>
      /// Bypasses bitBuffer and advances BitPosition by 8 per byte actually read.
      /// </summary>
      internal void ReadBytes(byte[] buffer, int offset, int count) => this.BitPosition += (long) this.stream.Read(buffer, offset, count) << 3;
    }

    /// <summary>
    /// Circular buffer of the last size bytes written; position is the next write slot and wraps to
    /// 0, while totalWritten counts every byte ever written.
    /// </summary>
    private sealed class OutputWindow
    {
      private readonly byte[] buffer;
      private int position;
      internal int size;
      internal long totalWritten;

      internal OutputWindow(int size)
      {
        this.size = size;
        this.buffer = new byte[size];
      }

      internal void WriteByte(byte value)
      {
        this.buffer[this.position++] = value;
        if (this.position >= this.size)
          this.position = 0;
        ++this.totalWritten;
      }

      internal void Write(byte[] data, int offset, int count)
      {
        this.totalWritten += (long) count;
        if (count >= this.size)
        {
          System.Array.Copy(data, offset, this.buffer, 0, this.size);
          this.position = 0;
          return;
        }
        // A chunk crossing the end is split: with size 10, position 8 and count 5, 2 bytes go to
        // 8–9 and 3 to 0–2, leaving position 3.
        if (this.position + count > this.size)
        {
          int first = this.size - this.position;
          int rest = this.position + count - this.size;
          System.Array.Copy(data, offset, this.buffer, this.position, first);
          System.Array.Copy(data, offset + first, this.buffer, 0, rest);
          this.position = rest;
          return;
        }
        System.Array.Copy(data, offset, this.buffer, this.position, count);
        this.position += count;
        if (this.position == this.size)
          this.position = 0;
      }

      /// <summary>
      /// Returns length bytes starting distance bytes before position. When distance exceeds
      /// position the start lies in the wrapped tail: with size 10, position 3, distance 5 and
      /// length 4, indices 8–9 are copied, then 0–1.
      /// </summary>
      internal byte[] CopyRecent(int distance, int length)
      {
        byte[] result = new byte[length];
        if (this.position < distance)
        {
          int tail = distance - this.position;
          if (tail >= length)
          {
            System.Array.Copy(this.buffer, this.size - tail, result, 0, length);
          }
          else
          {
            System.Array.Copy(this.buffer, this.size - tail, result, 0, tail);
            System.Array.Copy(this.buffer, 0, result, tail, length - tail);
          }
        }
        else
          System.Array.Copy(this.buffer, this.position - distance, result, 0, length);
        return result;
      }
    }
  }
}
