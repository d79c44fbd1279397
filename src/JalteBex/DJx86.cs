using System;


namespace JalteBex
{
	// 32-bit clients: the same calls as DJx64; no machine of ours runs a 32-bit client
	class DJx86 : DJx64
	{
	}
}
