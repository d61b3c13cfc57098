using System;
using System.Text;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// A StringBuilder in a using block: text is appended, read back as Text, and the buffer is
    /// released on Dispose.
    /// </summary>
    public sealed class CStrBldr : IDisposable
    {
        private StringBuilder m_Builder;

        public CStrBldr(int _Capacity)
        {
            m_Builder = new StringBuilder(_Capacity);
        }

        public void Append(string _Text)
        {
            m_Builder.Append(_Text);
        }

        public string Text
        {
            get { return m_Builder.ToString(); }
        }

        public void Dispose()
        {
            m_Builder.Clear();
        }
    }
}
