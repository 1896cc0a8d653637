<%@ Page Language="C#" Inherits="TeachBookManager.personneladd" %>
<!-- #include file="header.inc" -->
<h2>添加人员</h2>
</body></html>
