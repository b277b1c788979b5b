/* Stand-in for VSUtil.dll, the store's native system-configuration (SYSCNFG) check that
   VSUtilWrapper.Check calls. It is a licence check, and this stand-in always refuses: it
   gives no store name and no serial, whatever module is asked for. */

int getStoreInfo(const char *moduleID, char **storeName, char **storeSerial)
{
    (void)moduleID;
    **storeName = '\0';
    **storeSerial = '\0';
    return 0;
}
