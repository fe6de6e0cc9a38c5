/*
 * What a DataEventHandlerFunction receives: the name of the event and the data it was dispatched with.
 */
namespace Ralvoro.Google.Billing
{
    public class CEvent
    {
        public string m_name;
        public object m_data;

        public CEvent(string _name, object _data)
        {
            m_name = _name;
            m_data = _data;
        }
    }
}
