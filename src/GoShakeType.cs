/*
 * Bit flags with distinct powers of two, so shake kinds combine with |.
 */
using System;

[Flags]
public enum GoShakeType
{
	Position = 1,
	Scale = 2,
	Eulers = 4
}
