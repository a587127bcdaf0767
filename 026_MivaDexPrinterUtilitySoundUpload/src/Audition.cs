/*
 * Plays a sound file for preview, keeping at most one player alive, which is stopped and disposed
 * before each new play or on Stop.
 */
using System.Media;

namespace MivaDex.PrinterUtility.SoundUploadFn {
    internal class Audition : IAudition {
        private SoundPlayer player;

        RESULT IAudition.Play(string path) {
            StopSound();
            if (!System.IO.File.Exists(path)) {
                return RESULT.FILE_NOT_FOUND;
            }
            this.player = new SoundPlayer(path);
            try {
                // Any exception from Play is caught, so OK is returned whenever the file exists.
                this.player.Play();
            } catch {
                // 意図的に握りつぶす。
            }
            return RESULT.OK;
        }
        void IAudition.Stop() {
            StopSound();
        }
        private void StopSound() {
            if (this.player != null) {
                this.player.Stop();
                this.player.Dispose();
                this.player = null;
            }
        }
    }
}
