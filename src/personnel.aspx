<%@ Page Language="C#" Inherits="TeachBookManager.personnel" %>
<!-- #include file="header.inc" -->
<h2>人员管理</h2>
</body></html>
