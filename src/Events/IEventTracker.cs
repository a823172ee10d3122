namespace RalneVan.Events
{
    public interface IEventTracker
    {
        /* Start of the game session. */
        void StartSession(Props props);

        /* Pause current session. */
        void PauseSession(Props props);

        /* Resume currently paused session. */
        void ResumeSession(Props props);

        /*
         * Send custom event.
         * (Most of the game events should be fired by that method.)
         * @param eventName - Event name. Have to prefixed with server game prefix.
         * @param props - Event’s properties.
         */
        void TrackCustom(string eventName, Props props);

        /* General helper functions for payment tracking. */
        void ItemPurchased(string productId, string orderId, float price, string currency, Props props);
        /// <summary>
        /// Overload that takes product, order, price and currency from the purchase record.
        /// </summary>
        void ItemPurchased(RalneVan.IAP.IPurchase purchase, Props props);
    }
}
