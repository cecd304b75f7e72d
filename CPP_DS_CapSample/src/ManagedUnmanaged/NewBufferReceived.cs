/*
 * Defines a public no-argument void delegate, so handlers get a signal without data; warning 1591
 * (missing XML comment) is off.
 */
#pragma warning disable 1591

namespace ManagedUnmanaged
{
	public delegate void NewBufferReceived();
}
