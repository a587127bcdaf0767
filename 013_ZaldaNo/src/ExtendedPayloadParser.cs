/*
 * Copies the payload that the base length-prefixed parse located out of the buffer into Payload,
 * but only after that parse succeeds.
 */
using System;
using MivaDex.ZaldaNo;

class ExtendedPayloadParser : LengthPrefixedParser
{
    public override ParseResult Parse(byte[] aBuffer, int aSize)
    {
        ParseResult lParseResult = base.Parse(aBuffer, aSize);

        if (lParseResult != ParseResult.Success)
        {
            return lParseResult;
        }
        else if (PayloadLength == 0)
        {
            // A zero-length frame still succeeds. Payload keeps its earlier value, which is the
            // empty array from the constructor unless a previous parse set it.
            return ParseResult.Success;
        }

        byte[] lPayload = new byte[PayloadLength];

        // The base parse has checked that PayloadOffset + PayloadLength <= aSize, so the copy
        // stays within the received bytes.
        Array.Copy(aBuffer, PayloadOffset, lPayload, 0, PayloadLength);

        Payload = lPayload;

        return ParseResult.Success;
    }
}
