<%@ Page Language="C#" Inherits="TeachBookManager.bookout" %>
<!-- #include file="header.inc" -->
<h2>《<%: bookstore.bookname %>》出库记录</h2>
<form method="get"><input type="hidden" name="id" value="<%= id %>" />学生：<input name="keyword" value="<%: keyword %>" /> <input type="submit" value="搜索" /> <a href="bookoutadd.aspx?id=<%= id %>">教材出库</a></form>
<form method="post">
<table border="1">
<tr><th>选择</th><th>编号</th><th>数量</th><th>出库日期</th><th>学生</th><th>班级</th><th>签收人</th><th>备注</th><th>录入人</th><th>操作</th></tr>
<% foreach (var o in bookoutlist) { %>
<tr><td><input type="checkbox" name="del" value="<%= o.id %>" /></td><td><%= o.id %></td><td><%= o.counts %></td><td><%= o.datetime.ToString("yyyy-MM-dd") %></td><td><%: o.student %></td><td><%: o.stucla %></td><td><%: o.signer %></td><td><%: o.note %></td><td><%: o.username %></td><td><a href="bookoutedit.aspx?id=<%= o.id %>&amp;bookid=<%= id %>">编辑</a></td></tr>
<% } %>
</table>
<p><input type="submit" value="删除所选" /></p>
</form>
<p>共 <span id="total"><%= total %></span> 条，<span id="pagecount"><%= pagecount %></span> 页：<% for (int i = 1; i <= pagecount; i++) { %><a href="bookout.aspx?id=<%= id %>&amp;pageid=<%= i %>&amp;keyword=<%: Server.UrlEncode(keyword) %>"><%= i %></a> <% } %></p>
</body></html>
