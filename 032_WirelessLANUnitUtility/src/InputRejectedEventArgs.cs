/*
 * Carries the characters an input filter refused to handlers of a rejection event, stored as the
 * array passed in.
 */
using System;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace WirelessLANUnitUtility
{
  public class InputRejectedEventArgs : EventArgs
  {
    public char[] RejectedCharacters { get; private set; }

    public InputRejectedEventArgs(char[] rejectedCharacters)
    {
      this.RejectedCharacters = rejectedCharacters;
    }
  }
}
