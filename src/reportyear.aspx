<%@ Page Language="C#" Inherits="TeachBookManager.reportyear" %>
<!-- #include file="header.inc" -->
<h2>年报表</h2>
</body></html>
