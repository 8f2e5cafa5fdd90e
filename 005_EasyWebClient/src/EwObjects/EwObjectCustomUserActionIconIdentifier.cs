/*
 * Icon choices for custom user actions. Some members have explicit values, and each unassigned
 * member counts up from the one before it.
 */
namespace EasyWeb.Client.EwObjects
{
    public enum EwObjectCustomUserActionIconIdentifier
    {
        /// <summary>
        /// ButterflyBlack is 0 and later members count up, so FlowerRed is 7. Number1 to Number9
        /// are pinned to 8 through 16 and Add to 17. After that Delete is 18, and Wizard, the last
        /// member, is 51.
        /// </summary>
        ButterflyBlack     = 0
        ,ButterflyBlue
        ,ButterflyGreen
        ,ButterflyRed
        ,ButterflyYellow
        ,FlowerBlue
        ,FlowerPink
        ,FlowerRed
        ,Number1                   = 8
        ,Number2                   = 9
        ,Number3                   = 10
        ,Number4                   = 11
        ,Number5                   = 12
        ,Number6                   = 13
        ,Number7                   = 14
        ,Number8                   = 15
        ,Number9                   = 16
        ,Add                        = 17
        ,Delete
        ,Find
        ,FlagBlack
        ,FlagBlue
        ,FlagGreen
        ,FlagRed
        ,FlagYellow
        ,Folder
        ,Help
        ,Chart
        ,Info
        ,Lock
        ,Ok
        ,Redo
        ,Remove
        ,Run
        ,Star
        ,Undo
        ,UserAdd
        ,UserRemove
        ,Alarm
        ,CatBlack
        ,CatRed
        ,Bullfinch
        ,Cockroach
        ,Email
        ,Floppy
        ,Hourglass
        ,Ladybug
        ,PoliceHelmet
        ,Settings
        ,Stopwatch
        ,Sunflower
        ,Wizard
    }
}
