<%@ Page Language="C#" Inherits="TeachBookManager.reportweek" %>
<!-- #include file="header.inc" -->
<h2>周报表</h2>
</body></html>
