/*
 * Implements AppStateClient by rejecting every request. The constructor stores the given message,
 * and LoadState and UpdateState both throw NotImplementedException carrying that message, so the
 * listener passed in is never called.
 */
using System;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.Native
{
    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = GooglePlayGames.OurUtils.Misc.CheckNotNull(message);
        }

        public void LoadState(int slot, GooglePlayGames.BasicApi.OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, GooglePlayGames.BasicApi.OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }
    }
}
