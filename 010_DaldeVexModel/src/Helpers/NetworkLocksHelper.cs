/*
 * Manages lock addresses on a gateway, which range from 1 to 63. CheckForOpenSlot counts the free
 * addresses. Both findNextLockAddress overloads return the lowest address not yet taken, one from
 * a given list and one from the locks stored for the gateway's account and gateway ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaldeVex.Language;

namespace DaldeVex.Model.Helpers
{
    /// <summary>
    /// Network Locks helper class
    /// </summary>
    public class NetworkLocksHelper
    {
        /// <summary>
        /// Check For Open Slot
        /// </summary>
        /// <param name="gateway"></param>
        /// <returns></returns>
        public static int CheckForOpenSlot(Gateway gateway)
        {
            IList<NetworkLock> loadNetworkLocks;
            using (var conEntities = Database.getContext())
            {
                // Locks are matched on both AccountID and GatewayID, and the list is read in full
                // before the context closes.
                loadNetworkLocks = conEntities.NetworkLocks.Where(e => e.AccountID == gateway.AccountID && e.GatewayID == gateway.GatewayID).ToList();
            }

            // For example, 60 stored locks leave 63 - 60 = 3 open slots.
            return 63 - loadNetworkLocks.Count;
        }

        /// <summary>
        /// Find next lock address
        /// </summary>
        /// <param name="networkLocks"></param>
        /// <returns></returns>
        public static int findNextLockAddress(IEnumerable<NetworkLock> networkLocks)
        {
            if (networkLocks == null)
            {
                return 1;
            }
            // The scan goes upward so the first gap wins; with addresses 1, 2 and 4 taken, it
            // returns 3.
            for (int currentAddress = 1; currentAddress <= 63; currentAddress++)
            {
                if (!networkLocks.Any(e => e.Address == currentAddress))
                {
                    return currentAddress;
                }
            }
            
            // Reached only when all 63 addresses are taken.
            throw new Exception(string.Format(Strings.DiscoveredLocks_Limit, 63));
        }

        /// <summary>
        /// Find next lock address
        /// </summary>
        /// <param name="gateway"></param>
        /// <returns></returns>
        public static int findNextLockAddress(Gateway gateway)
        {
            IList<NetworkLock> loadNetworkLocks;
            using (var conEntities = Database.getContext())
            {
                // Runs the same query as CheckForOpenSlot, then the same scan as the list
                // overload.
                loadNetworkLocks = conEntities.NetworkLocks.Where(e => e.GatewayID == gateway.GatewayID && e.AccountID == gateway.AccountID).ToList();
            }

            if (loadNetworkLocks == null)
            {
                return 1;
            }
            for (int currentAddress = 1; currentAddress <= 63; currentAddress++)
            {
                if (!loadNetworkLocks.Any(e => e.Address == currentAddress))
                {
                    return currentAddress;
                }
            }

            throw new Exception(string.Format(Strings.DiscoveredLocks_Limit, 63));
        }
    }
}
