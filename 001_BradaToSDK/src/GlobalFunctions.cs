/*!
	This file is generated automatically.
	Don't modify it!
*/
using System.Collections.Concurrent;

namespace BradaTo.SDK
{
	public partial class AssignRegistry
	{
	}

	public partial class StringUtil
	{
	}
}
