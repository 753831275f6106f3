// Stand-in for the licence server that Base_License, Focus_DLC_License and
// Screenspace_DLC_License ask. The real server cannot be reached from here, so this one refuses
// every request, whatever product it names: nothing behind a licence check is ever unlocked by it.
namespace License_Server {
	public static class Server {
		public static bool verify(string product, out string reason) {
			reason = $"The licence server refused '{product}': no licence was verified.";
			return false;
		}
	}
}
