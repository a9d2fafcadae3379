namespace Entrepreneur.UI
{
    public delegate void MailSelectedDelegate();
}
