using System.Collections.Generic;

namespace VELTALOR.Util.SolvaRel
{
	/// <summary>
	/// Keeps the local list of update mirrors: a mirror whose update failed is dropped from it
	/// for the rest of the run, so the next one is tried.
	/// </summary>
	internal static class MirrorManager
	{
		private static List<Mirror> updateMirrors = null;

		/// <summary>
		/// First update mirror that is left, or null when none is left
		/// </summary>
		internal static Mirror GetUpdateMirror()
		{
			if(updateMirrors == null)
				updateMirrors = MirrorDataAdapter.GetUpdateMirrors();

			return updateMirrors.Count > 0 ? updateMirrors[0] : null;
		}

		internal static void RemoveUpdateMirror(Mirror mirror)
		{
			if(updateMirrors != null)
				updateMirrors.Remove(mirror);
		}
	}
}
