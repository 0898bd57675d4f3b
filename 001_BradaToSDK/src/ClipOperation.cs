namespace BradaTo.SDK
{
	// Ergänzt um:
	//    kall_clipop_union,         clipper_lib.hpp  -> ClipType  (Differenz-Item)
	//    kall_clipop_difference,    clipper_lib.hpp  -> ClipType       (Union-Item)
	//    kall_clipop_xor            clipper_lib.hpp  -> ClipType        (XOR-Item)
	public enum ClipOperation
	{
		/// <summary>
		/// Values are implicit, from Intersection 0 to XOR 3. Casting to or from another library's
		/// clip type depends on this order.
		/// </summary>
		Intersection,
        Union,
        Difference,
        XOR
	}
}
