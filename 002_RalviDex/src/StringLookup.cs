/*
 * Resolves integer ids to strings stored in an embedded resource, and caches results in a
 * concurrent dictionary so that repeat lookups skip decoding. The first Decode call opens the
 * resource through ChunkReader, reads the key settings and derives a mask, and later calls reuse
 * both from static fields. Each lookup seeks to an offset computed from the id, reads a key and a
 * flagged header, removes a byte pad, may apply the assembly's public key token and Decompress,
 * and builds the string from one or two bytes per char. All stream access happens under a lock on
 * the cache.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringLookup
{
	private enum LookupFlags
	{
		Initialized = 16
	}

	/// <summary>
	/// Holds the Initialized bit set by the static constructor; after setup Decode resets state
	/// when its tested bit is clear.
	/// </summary>
	private static StringLookup.LookupFlags flags;

	/// <summary>
	/// When the resource header gives a nonzero length, this one key serves every entry.
	/// </summary>
	private static byte[] sharedKey;
	private static byte[] publicKeyToken;
	private static ConcurrentDictionary<Int32, String>
		cache;

	/// <summary>
	/// Set by the static constructor, folded into the mask once during setup and then zeroed.
	/// </summary>
	private static Int32 seed;
	private static Int32 mask;
	private static StringLookup.ChunkReader reader;
	/// <summary>
	/// Key length used when there is no shared key; -1 means each entry stores its own length.
	/// </summary>
	private static Int16 keyLength;
	/// <summary>
	/// Compared with fixed values in Decode to choose between normal decoding, a fixed three-char
	/// result and a numeric fallback text.
	/// </summary>
	private static Int32 state;


	[MethodImpl(MethodImplOptions.NoInlining)]
	static StringLookup()
	{
		Int32 baseValue = 2016315022;
		Int32 mixedValue = baseValue ^ 119089152;
		cache = new
			ConcurrentDictionary<Int32, String>()
		;
		seed += -~-~~-~-~-~(452505143 + baseValue - mixedValue);
		flags = StringLookup.LookupFlags.Initialized | flags;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]

	internal static String GetString(Int32 id)
	{
		String value;

		// Reading the ConcurrentDictionary needs no lock, so cached ids return without touching
		// the stream.
		if (cache.TryGetValue(id, out value))
		{
			return value;
		}

		return Decode(id, true);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]

	private static String Decode(Int32 id, Boolean store)
	{
		Int32 baseKey = 1035549877;
		Int32 offsetKey = -1170937964 - baseKey;
		String result = null;
		Boolean lookUp = false;
		// The loop repeats only when an entry redirects to another id, and each repeat checks the
		// cache for the new id first.
		while (true)
		{
			if (lookUp && cache.TryGetValue(id, out result))
			{
				return result;
			}

			lookUp = true;
			byte[] keyBytes;
			byte[] data;
			Int32 header;
			Int32 flagsWord;
			Int32 stateSnapshot;
			Int32 expectedState;
			Int32 check;
			byte[] token;
			// Serializes the one-time setup and every seek and read on the single shared stream.
			lock (cache)
			{
				Int32 entryMask;
				if (reader == null)
				{
					Assembly executing = Assembly.GetExecutingAssembly();
					state |= (1093468628 ^ baseKey) - offsetKey;
					StringBuilder resourceName = new StringBuilder();
					Int32 chunk = baseKey + -1188274252 + offsetKey;
					// The resource name is built from the bytes of three computed ints, taken in a
					// different byte order for each.
					resourceName.Append((Char)(Byte)(chunk >> 16)).Append((Char)(Byte)(chunk >> 24)).
						Append((Char)(Byte)chunk).Append((Char)(Byte)(chunk >> 8));
					chunk = (baseKey ^ -76074507) - offsetKey;
					resourceName.Append((Char)(Byte)(chunk >> 8)).Append((Char)(Byte)(chunk >> 16)).
						Append((Char)(Byte)chunk).Append((Char)(Byte)(chunk >> 24));
					chunk = -1474010653 + baseKey + offsetKey;
					resourceName.Append((Char)(Byte)(chunk >> 16)).Append((Char)(Byte)(chunk >> 24)).
						Append((Char)(Byte)(chunk >> 8)).Append((Char)(Byte)chunk);
					Stream resource =
						executing.GetManifestResourceStream(resourceName.ToString());
					reader = new StringLookup.ChunkReader(resource);
					Int16 sharedLength = (Int16)(reader.ReadInt16() ^
						(Int16)(-~-~-~~-~(baseKey ^ -1103280817 ^ offsetKey)));
					// A zero shared length means there is no shared key, so a per-entry length
					// setting follows instead.
					if (sharedLength == 0)
					{
						keyLength = (Int16)(reader.ReadInt16() ^
							(Int16)(-~-~~-(-~-~~(1052950786 + baseKey - offsetKey))));
					}
					else
					{
						sharedKey = reader.ReadBytes(sharedLength);
					}

					publicKeyToken = GetPublicKeyToken(GetAssemblyName(executing));
					entryMask = seed;
					entryMask ^= -511020498 - baseKey + offsetKey;
					seed = 0;
					entryMask ^= baseKey + 148497229 ^ offsetKey;
					entryMask ^= (baseKey ^ -1441994845) - offsetKey;
					Int32 mixed = entryMask ^ -1655755553 - baseKey + offsetKey;
					Int32 step = (baseKey ^ 1103271905) - offsetKey;
					SequenceGenerators.MaskedSequence sequence =
						new SequenceGenerators.MaskedSequence(-1052929580 - baseKey + offsetKey);
					sequence.InitialSeed = mixed;
					// Every value of the sequence is folded into mixed, and the step shrinks by
					// the running result on each pass.
					IPageValue<Int32> values = ((IEnumerableSource<Int32>)sequence).GetEnumerator();
					try
					{
						while (values.MoveNext())
						{
							Int32 value = values.GetCurrent();
							mixed ^= value - step;
							step -= mixed + 3 >> 8;
						}
					}
					finally
					{
						if (values != null)
						{
							values.Dispose();
						}
					}

					entryMask ^= -1170222906 - baseKey - offsetKey + -~-~-~~-~(baseKey + 1170937659 + offsetKey);
					Int32 product = mixed * ((baseKey ^ 1103266617) - offsetKey) % (1076079229 + baseKey ^ offsetKey);
					entryMask ^= ~-(-~~-~-~(480452962 - baseKey ^ offsetKey));
					entryMask = product + entryMask;
					// Stored so that later calls take the else branch and reuse it.
					mask = entryMask;
					state = state & (baseKey ^ -1371707354) + offsetKey ^ -1170931176 - baseKey - offsetKey;
					if (((Int32)flags & -~~-~-~-~(baseKey + 1170937981 ^ offsetKey)) == 0)
					{
						state = -1052885616 - baseKey + offsetKey;
					}
				}
				else
				{
					entryMask = mask;
				}

				// In this state no entry is read, and a fixed three-char string is returned
				// without caching.
				if (state == baseKey + 1052973540 - offsetKey)
				{
					Char[] marker = new Char[3];
					marker[0] = (Char)(-1052929490 - baseKey + offsetKey);
					marker[1] = '0';
					marker[2] = (Char)((1103271810 ^ baseKey) - offsetKey);
					return new String(marker);
				}

				// The id is mixed with constants and the mask to give the entry's absolute
				// position in the stream.
				Int32 position = id ^ -614294217 - baseKey + offsetKey ^ entryMask;
				position ^= baseKey + 991173263 ^ offsetKey;
				reader.GetStream().Position = position;
				if (sharedKey != null)
				{
					keyBytes = sharedKey;
				}
				else
				{
					Int16 length;
					// The per-entry length is stored masked with the entry's position.
					if (keyLength == -1)
					{
						length = (Int16)(reader.ReadInt16() ^ -1052954099 - baseKey + offsetKey ^ position);
					}
					else
					{
						length = keyLength;
					}

					if (length == 0)
					{
						keyBytes = null;
					}
					else
					{
						keyBytes = reader.ReadBytes(length);
						// Each key byte is XORed with one mask byte, cycling through the mask's
						// four bytes as i mod 4.
						for (Int32 i = 0; i != keyBytes.Length; i = 1 + i)
						{
							keyBytes[i] ^= (Byte)(mask >> ((3 & i) << 3));
						}
					}
				}

				header = reader.ReadInt32() ^ position ^ -~-~-~~-~((-1307708264 ^ baseKey) - offsetKey) ^ entryMask;
				// A marker header means the entry holds four bytes that give another id, and the
				// loop restarts with it.
				if (header == (baseKey + 1170937964 ^ offsetKey))
				{
					byte[] redirect = reader.ReadBytes(4);
					id = -1493448121 - baseKey - offsetKey ^ entryMask;
					id = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -id;
					continue;
				}

				stateSnapshot = state;
				expectedState = baseKey + 1051321764 ^ offsetKey;
				flagsWord = header;
				check = stateSnapshot - 12;
				// The low bits give the data length, while flagsWord keeps the full word for the
				// three flag tests below.
				header &= -902502509 - baseKey - offsetKey;
				data = reader.ReadBytes(header);
				token = publicKeyToken;
			}

			Boolean narrow = (flagsWord & (-20812246 + baseKey ^ offsetKey)) != 0;
			Boolean compressed = (flagsWord & 976545684 - baseKey - offsetKey) != 0;
			Boolean skipCache = (flagsWord & (1640142442 ^ baseKey ^ offsetKey)) != 0;
			byte[] buffer = data;
			// Key bytes 0 to 2 are read here, so the key must be at least three bytes long.
			Byte keyByte = keyBytes[1];
			Int32 dataLength = buffer.Length;
			Byte previous = (Byte)(11 + dataLength ^ 7 + keyByte);
			UInt32 generator = (keyBytes[0] | (UInt32)keyBytes[2] << 8) + ((UInt32)previous << 3);
			UInt16 pad = 0;
			Int32 index = 0;
			// A linear congruential step runs on every second byte, and its high 16 bits supply
			// two pad bytes, low byte first. Each output byte also depends on the previous encoded
			// byte.
			while (index < dataLength)
			{
				if ((1 & index) == 0)
				{
					generator = generator * (UInt32)(1053143591 + baseKey - offsetKey) + (UInt32)(baseKey ^ 1105463465 ^ offsetKey);
					pad = (UInt16)(generator >> 16);
				}

				Byte padByte = (Byte)pad;
				pad >>= 8;
				Byte current = buffer[index];
				buffer[index] = (Byte)(current ^ keyByte ^ previous + 3 ^ padByte);
				index = 1 + index;
				previous = current;
			}

			data = buffer;
			// With the expected state, this pass runs only when the assembly has a public key
			// token. It XORs byte i with token byte i mod 8 rotated left by three bits.
			if ((token != null) != !(stateSnapshot == expectedState))
			{
				for (Int32 i = 0; i < header; i = 1 + i)
				{
					Byte tokenByte = token[7 & i];
					tokenByte = (Byte)(tokenByte << 3 | tokenByte >> 5);
					data[i] = (Byte)(data[i] ^ tokenByte);
				}
			}

			Int32 outputLength;
			byte[] output;
			if (!compressed)
			{
				outputLength = header;
				output = data;
			}
			else
			{
				// Expanded length from four bytes in mixed order: byte 1 is the highest, then
				// bytes 0, 3 and 2.
				outputLength = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
				output = new byte[outputLength];
				Decompress(data, 4, output);
			}

			if (narrow && check == expectedState - 12)
			{
				Char[] chars = new Char[outputLength];
				for (Int32 i = 0; i < outputLength; i = 1 + i)
				{
					chars[i] = (Char)output[i];
				}

				result = new String(chars);
			}
			else
			{
				// Two bytes make each char, low byte first: for example, 0x41 0x00 gives 'A'.
				Char[] chars = new Char[outputLength / 2];
				Int32 charIndex = 0;
				for (Int32 i = 0; i < outputLength; i += 2)
				{
					chars[charIndex++] = (Char)(output[i] | output[i + 1] << 8);
				}

				result = new String(chars);
			}

			check += -1170937837 - baseKey - offsetKey + (check & 3) << 5;
			// If the check fails, the result becomes a number derived from the id, formatted with
			// a one-char format string.
			if (check != expectedState - 12 + ((baseKey ^ -1103271659) + offsetKey + (expectedState - 12 & 3) << 5))
			{
				Int32 fallback = header + id ^ 1053866146 + baseKey - offsetKey ^ check & (baseKey ^ -1103272293) + offsetKey;
				StringBuilder format = new StringBuilder();
				Int32 formatChar = -1170937876 - baseKey - offsetKey;
				format.Append((Char)(Byte)formatChar);
				result = fallback.ToString(format.ToString());
			}

			// Interning lets repeat results share one instance, while entries flagged to skip the
			// cache are decoded again on every call.
			if (!skipCache & store)
			{
				result = String.Intern(result);
				cache[id] = result;
			}

			return result;
		}
	}

	/// <summary>
	/// Falls back to parsing FullName when GetName throws.
	/// </summary>
	private static AssemblyName GetAssemblyName(Assembly assembly)
	{
		try
		{
			return assembly.GetName();
		}

		catch
		{
			return new AssemblyName(assembly.FullName);
		}
	}

	private static byte[] GetPublicKeyToken(AssemblyName name)
	{
		byte[] token =
			name.GetPublicKeyToken();
		if (token != null && token.Length == 0)
		{
			token = null;
		}

		return token;
	}

	/// <summary>
	/// Each control byte supplies eight flags, low bit first. A set flag reads two bytes as a
	/// back-reference with count (first byte &gt;&gt; 2) + 3 and a 10-bit distance, so 0x0C 0x05
	/// copies 6 bytes from 5 back. A clear flag copies one literal byte. Expansion stops when the
	/// target is full or a distance reaches before its start.
	/// </summary>
	private static void Decompress(byte[] source, Int32 offset, byte[] target)
	{
		Int32 written =
			0;
		Int32 bit;
		Int32 control =
			0;
		bit = 128;
		Int32 length =
			target.Length;
		while (written < length)
		{
			if ((bit = bit << 1) == 256)
			{
				bit = 1;
				control = source[offset++];
			}

			if ((control & bit) != 0)
			{
				Int32 count = (source[offset] >> 2) + 3;
				Int32 distance =
					(source[offset] << 8 | source[offset + 1]) & 1023;
				offset += 2;
				Int32 from = written - distance;
				if (from < 0)
				{
					return;
				}

				// Because bytes are copied one at a time, a reference can overlap its own output,
				// so a distance of 1 repeats the same byte.
				while ((count = count - 1) >= 0 && written < length)
				{
					target[written++] =
						target[from++];
				}
			}
			else
			{
				target[written++] =
					source[offset++];
			}
		}
	}

	/// <summary>
	/// Reads little-endian integers and runs of bytes from the resource stream through a four-byte
	/// buffer.
	/// </summary>
	private sealed class
		ChunkReader
	{
		private Stream stream;

		private Byte[] buffer;

		public ChunkReader(Stream source)
		{
			stream = source;
			buffer = new Byte[4];
		}

		public Stream GetStream()
		{
			return stream;
		}

		public Int16 ReadInt16()
		{
			Fill(2);
			return (Int16)(buffer[0] | buffer[1] << 8);
		}

		public Int32 ReadInt32()
		{
			Fill(4);
			return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
		}

		private static void ThrowEndOfStream()
		{
			throw new System.IO.EndOfStreamException();
		}

		/// <summary>
		/// Loops until count bytes have arrived and throws EndOfStreamException if the stream ends
		/// first.
		/// </summary>
		private void Fill(Int32 count)
		{
			Int32 filled = 0;
			Int32 read = 0;
			if (count == 1)
			{
				read = stream.ReadByte();
				if (read == -1)
				{
					ThrowEndOfStream();
				}

				buffer[0] = (Byte)read;
				return;
			}

			do
			{
				read = stream.Read(buffer, filled, count - filled);
				if (read == 0)
				{
					ThrowEndOfStream();
				}

				filled += read;
			} while (filled < count);
		}

		/// <summary>
		/// Closes and drops the stream and buffer, which leaves the reader unusable.
		/// </summary>
		public void Release()
		{
			Stream current =
				stream;
			stream =
				null;
			if (current != null)
			{
				current.Close();
			}

			buffer = null;
		}

		/// <summary>
		/// Returns fewer bytes than requested if the stream ends early, with the array trimmed to
		/// what was read.
		/// </summary>
		public Byte[] ReadBytes(Int32 count)
		{
			if (count < 0)
			{
				throw new ArgumentOutOfRangeException();
			}

			Byte[] bytes =
				new Byte[count];
			Int32 total = 0;
			do
			{
				Int32 read = stream.Read(bytes, total, count);
				if (read == 0)
				{
					break;
				}

				total += read;
				count -= read;
			} while (count > 0);
			if (total != bytes.Length)
			{
				Byte[] trimmed =
					new Byte[total];
				Buffer.BlockCopy(bytes, 0, trimmed, 0, total);
				bytes = trimmed;
			}

			return bytes;
		}
	}
}
