/*
 * Plays short sound effects for editor actions. The constructor builds one SoundPlayer per sound
 * in telvoVia.ResourceSound. Play maps a telvoVia.SoundType value to one of those players. The
 * IsMute flag sits in front of every request and can be changed between calls. Each player is
 * reused on every Play call, so a type's sound comes from the same object each time.
 */
using System.Media;

namespace Manipulation
{
    class SoundManager
    {
        SoundPlayer m_player_drop;
        SoundPlayer m_player_wind;
        SoundPlayer m_player_copy;
        SoundPlayer m_player_snap;
        SoundPlayer m_player_dim;
        SoundPlayer m_player_view;
        SoundPlayer m_player_camera;
        SoundPlayer m_player_delete;
        SoundPlayer m_player_save;
        SoundPlayer m_player_grouping;
        SoundPlayer m_player_goodby;
        /// <summary>
        /// When true, Play returns before the switch, so no player is touched. It starts false and
        /// takes effect on the next Play call.
        /// </summary>
        bool m_isMute;

        public bool IsMute
        {
            get { return m_isMute; }
            set { m_isMute = value; }
        }

        /// <summary>
        /// All eleven players are created here, each from its own ResourceSound entry, so Play
        /// never has to create one.
        /// </summary>
        public SoundManager()
        {
            m_isMute = false;
            m_player_drop = new SoundPlayer(telvoVia.ResourceSound.drop_sound);
            m_player_wind = new SoundPlayer(telvoVia.ResourceSound.wind_sound);
            m_player_copy = new SoundPlayer(telvoVia.ResourceSound.copy_sound);
            m_player_snap = new SoundPlayer(telvoVia.ResourceSound.snap_sound);
            m_player_dim = new SoundPlayer(telvoVia.ResourceSound.dim_sound);
            m_player_view = new SoundPlayer(telvoVia.ResourceSound.view_sound);
            m_player_camera = new SoundPlayer(telvoVia.ResourceSound.camera_sound);
            m_player_delete = new SoundPlayer(telvoVia.ResourceSound.delete_sound);
            m_player_save = new SoundPlayer(telvoVia.ResourceSound.save_sound);
            m_player_grouping = new SoundPlayer(telvoVia.ResourceSound.group_sound);
            m_player_goodby = new SoundPlayer(telvoVia.ResourceSound.goodby_sound);
        }

        /// <summary>
        /// The mute check comes first, so a muted manager ignores every type. Otherwise
        /// SoundPlayer.Play starts the sound and returns without waiting for it to finish.
        /// </summary>
        public void Play(telvoVia.SoundType type)
        {
            if (m_isMute) return;
            switch (type)
            {
                case telvoVia.SoundType.SoundTypeDrop:
                    m_player_drop.Play();
                    break;
                case telvoVia.SoundType.SoundTypeWind:
                    m_player_wind.Play();
                    break;
                case telvoVia.SoundType.SoundTypeCopy:
                    m_player_copy.Play();
                    break;
                case telvoVia.SoundType.SoundTypeSnap:
                    m_player_snap.Play();
                    break;
                case telvoVia.SoundType.SoundTypeDim:
                    m_player_dim.Play();
                    break;
                // SoundTypeJump has no player of its own and uses the view sound.
                case telvoVia.SoundType.SoundTypeJump:
                    m_player_view.Play();
                    break;
                case telvoVia.SoundType.SoundTypeCamera:
                    m_player_camera.Play();
                    break;
                case telvoVia.SoundType.SoundTypeDelete:
                    m_player_delete.Play();
                    break;
                case telvoVia.SoundType.SoundTypeSave:
                    m_player_save.Play();
                    break;
                case telvoVia.SoundType.SoundTypeGrouping:
                    m_player_grouping.Play();
                    break;
                case telvoVia.SoundType.SoundTypeGoodby:
                    m_player_goodby.Play();
                    break;
                // Any SoundType value without a case here plays nothing.
                default:
                    return;
            }
        }

    }
}
