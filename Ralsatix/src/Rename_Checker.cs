using UnityEditor;
namespace Ralsatix {
	public class Rename_Checker : AssetPostprocessor {
		// AssetPostprocessor is used to detect renames of .mat files. We have to invalidate our material-to-variant context cache for this.
		public static void OnPostprocessAllAssets(string[] imported_assets, string[] deleted_assets, string[] moved_assets, string[] moved_from_asset_paths) {
			var need_invalidation = false;
			// Only imported paths are checked. Any .mat import, rename or not, clears the whole
			// cache.
			foreach (var asset in imported_assets) {
				if (asset.EndsWith(".mat")) {
					need_invalidation = true;
				}
			}
			if (need_invalidation) {
				UI.invalidate_context_cache();
			}
		}
	}
}
