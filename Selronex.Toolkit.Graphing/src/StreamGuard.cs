/*
 * Rejects a null stream with an InvalidOperationException whose text comes from au.km, and
 * otherwise returns whatever br.nj produces for the stream.
 */
using System;
using System.IO;

internal sealed class StreamGuard
{
	internal static Stream EnsureStream(Stream stream)
	{
		if (stream == null)
		{
			throw new InvalidOperationException(au.km("NullSt", 62075));
		}
		return br.nj(stream);
	}

	public StreamGuard()
	{
	}
}
