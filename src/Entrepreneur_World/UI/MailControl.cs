namespace Entrepreneur.UI
{
    public delegate void MailControlSelectedDelegate(MailControl control);
}
