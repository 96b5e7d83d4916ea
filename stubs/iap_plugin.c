/* Stand-in for the game's iOS store plug-in (the DllImport("__Internal") entry points of
 * iOSShareLink): the store is a service, not rebuilt. It answers unpaid: nothing is ever
 * bought or credited; it only counts what it was sent. Built into lib__Internal.so. */

static int cancelCount = 0;
static int buyCount = 0;

/* The player closed the store view: the pending connection is dropped. */
void _iapConnectionCancel(void) { cancelCount++; }

/* A request to buy the new scene: counted, never paid, so the game is never told it was bought. */
void _buyNewScene(void) { buyCount++; }

/* Host side: how many cancels were sent, and a reset. */
int _iapCancelCount(void) { return cancelCount; }
void _iapReset(void) { cancelCount = 0; buyCount = 0; }
