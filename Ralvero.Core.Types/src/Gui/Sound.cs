using System;
using System.Collections.Generic;
using System.Media;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// Classe pour la gestion des sons
    /// </summary>
    public class Sound
    {
        #region Constants
        //------------------------------------

        public const string STR_SOUND_NONE = "None";
        public const string STR_SOUND_ASTERISK = "Asterisk";
        public const string STR_SOUND_BEEP = "Beep";
        public const string STR_SOUND_EXCLAMATION = "Exclamation";
        public const string STR_SOUND_HAND = "Hand";
        public const string STR_SOUND_QUESTION = "Question";

        //------------------------------------
        #endregion

        #region Variables
        //------------------------------------

        /// <summary>
        /// Attribut pour le nom du sons
        /// </summary>
        private string _soundName = "Unknown";

        /// <summary>
        /// Objet systeme permettant de gere les sons
        /// </summary>
        private SystemSound _soundSyst = null;

        //------------------------------------
        #endregion

        #region Constructor
        //------------------------------------

        /// <summary>
        /// Constructeur privee, on ne peut pas instancie sans parametre
        /// </summary>
        private Sound(){ }

        /// <summary>
        /// Constructeur avec le nom du sons en parametre
        /// </summary>
        public Sound(string soundName)
        {
            _soundName = soundName;

            // The comparison is exact and case sensitive: "beep" is not recognised and becomes
            // "Unknown" with no sound.
            if (soundName == Sound.STR_SOUND_ASTERISK)
                _soundSyst = SystemSounds.Asterisk;
            else if (soundName == Sound.STR_SOUND_BEEP)
                _soundSyst = SystemSounds.Beep;
            else if (soundName == Sound.STR_SOUND_EXCLAMATION)
                _soundSyst = SystemSounds.Exclamation;
            else if (soundName == Sound.STR_SOUND_HAND)
                _soundSyst = SystemSounds.Hand;
            else if (soundName == Sound.STR_SOUND_QUESTION)
                _soundSyst = SystemSounds.Question;
            else if (soundName == Sound.STR_SOUND_NONE)
                _soundSyst = null;
            else 
            {
                // Unknown names are normalised, so any two unrecognised names compare equal.
                _soundName = "Unknown";
                _soundSyst = null;
            }
        }

        //------------------------------------
        #endregion

        #region Methodes
        //------------------------------------

        /// <summary>
        /// Methode pour retourner un sons none
        /// </summary>
        public static Sound NONE()
        {
            return new Sound(Sound.STR_SOUND_NONE);
        }

        /// <summary>
        /// Methode pour retourner un sons asterisk
        /// </summary>
        public static Sound ASTERISK()
        {
            return new Sound(Sound.STR_SOUND_ASTERISK);
        }

        /// <summary>
        /// Methode pour retourner un sons beep
        /// </summary>
        public static Sound BEEP()
        {
            return new Sound(Sound.STR_SOUND_BEEP);
        }

        /// <summary>
        /// Methode pour retourner un sons exclamatino
        /// </summary>
        public static Sound EXCLAMATION()
        {
            return new Sound(Sound.STR_SOUND_EXCLAMATION);
        }

        /// <summary>
        /// Methode pour retourner un sons hand
        /// </summary>
        public static Sound HAND()
        {
            return new Sound(Sound.STR_SOUND_HAND);
        }

        /// <summary>
        /// Methode pour retoruner un sons question
        /// </summary>
        public static Sound QUESTION()
        {
            return new Sound(Sound.STR_SOUND_QUESTION);
        }

        /// <summary>
        /// Methode pour retourner la liste des sons systemes disponible lists
        /// </summary>
        public static List<Sound> GetAllSoundList()
        {
            List<Sound> soundList = new List<Sound>()
            {
                Sound.NONE(),
                Sound.ASTERISK(),
                Sound.BEEP(),
                Sound.EXCLAMATION(),
                Sound.HAND(),
                Sound.QUESTION()
            };

            return soundList;
        }

        /// <summary>
        /// Methode pour comparer les sons
        /// </summary>
        public static bool operator == (Sound a, Sound b)
        {
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;

            // Two sounds are equal when both the name and the system sound object match.
            return (a._soundName == b._soundName) && (a._soundSyst == b._soundSyst);
        }

        /// <summary>
        /// Methode pour comparer les sons
        /// </summary>
        public static bool operator != (Sound a, Sound b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;

            return (a._soundName != b._soundName) || (a._soundSyst != b._soundSyst);
        }

        /// <summary>
        /// Methode pour comparer les sons
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                // A DBNull or any other non-Sound object makes the cast throw; the catch returns
                // false, as it does for a null argument.
                if (obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                return (_soundName == ((Sound)obj)._soundName) && (_soundSyst == ((Sound)obj)._soundSyst);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Methode pour comparer les sons
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is based on the name, which also determines the system sound, so equal
            // sounds hash alike.
            return _soundName.GetHashCode();
        }

        /// <summary>
        /// Methode d'instanciation avec le nom du sons en parametre
        /// </summary>
        public static Sound FromString(string soundName)
        {
            return new Sound(soundName);
        }

        /// <summary>
        /// Methode pour jouer une fois le sons
        /// </summary>
        public void PlayOnce()
        {
            // None and Unknown both play nothing: None returns early and Unknown has no system
            // sound.
            if (_soundName == Sound.STR_SOUND_NONE)
                return;

            if (_soundSyst != null)
                _soundSyst.Play();
        }

        /// <summary>
        /// Methode pour retourner le string
        /// </summary>
        public override string ToString()
        {
            return _soundName;
        }

        //------------------------------------
        #endregion
    }
}
