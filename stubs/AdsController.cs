// Stand-in for the ad service (_Ads.AdsController): no ad network here. No video is loaded unless a
// test's own call makes one ready; a shown video finishes at once and calls onVideoFinished.
using System;

namespace _Ads
{
    public class AdsController
    {
        static readonly AdsController _instance = new AdsController();

        public Action onVideoFinished;
        bool _isVideoReady;

        public static AdsController Instance() { return _instance; }

        // For a test: the next video request finds a video loaded.
        public void MakeVideoReady() { _isVideoReady = true; }

        public bool TryToShowVideoBanner()
        {
            if (!_isVideoReady)
                return false;
            _isVideoReady = false;
            onVideoFinished?.Invoke();
            return true;
        }

        public void TryToShowLargeBanner() { }

        internal void Reset()
        {
            onVideoFinished = null;
            _isVideoReady = false;
        }
    }
}
