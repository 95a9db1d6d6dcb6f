/*
 * Two narrow contracts: one reports a left click, the other receives a part name with a flag.
 */
namespace Bridge
{
    interface IInputer
    {
        bool LeftClick();
    }

    interface ISentName
    {
        void SentObj(string name, bool flg);
    }
}
