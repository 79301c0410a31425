/* Stand-in for the iOS side (the Xcode plug-in and StoreKit) that TestingSDK and StoreKitBinding
   reach through DllImport("__Internal"). A device is not rebuilt: each call is handed to the
   engine stand-in's log as one line. StoreKit answers unpaid: no payments, no purchase. */
#include <stdio.h>

static void (*say)(const char *);

void stand_in_log(void (*log)(const char *)) { say = log; }

static void call(const char *name, const char *arg)
{
	char line[1024];
	snprintf(line, sizeof line, "iOS: %s(%s)", name, arg ? arg : "");
	if (say) say(line);
}

void savePhoto(void) { call("savePhoto", 0); }
void showAlertLeadbolt(void) { call("showAlertLeadbolt", 0); }
void showInterstitialLeadbolt(void) { call("showInterstitialLeadbolt", 0); }
void showDialog(const char *data) { call("showDialog", data); }
void HUDLeyer(void) { call("HUDLeyer", 0); }
void dismissHUD(void) { call("dismissHUD", 0); }
int IsInternetConnected(void) { call("IsInternetConnected", 0); return 0; }
int _canMakePayments(void) { call("_canMakePayments", 0); return 0; }
void _requestProductData(const char *ids) { call("_requestProductData", ids); }
void _requestProductsList(void) { call("_requestProductsList", 0); }
void _purchaseProduct(const char *productId) { call("_purchaseProduct: not paid, no purchase", productId); }
void _restoreCompletedTransactions(void) { call("_restoreCompletedTransactions", 0); }
